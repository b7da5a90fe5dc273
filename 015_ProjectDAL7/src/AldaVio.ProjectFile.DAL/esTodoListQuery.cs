using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace AldaVio.ProjectFile.DAL 
{
	[Serializable]
	abstract public class esTodoListQuery : QueryBase
	{		
		#region Protected Members

        override protected IMetadata Meta
        {
            get { return TodoListMetadata.Meta(); }
        }

		#endregion

		#region Query Methods

        /// <summary>
        /// Gets the query item for the given property name.
        /// </summary>
        protected override esQueryItem QueryItemFromName(string name)
        {
            // Matches on public property names, not column names, and a C# string switch is
            // ordinal and case-sensitive: "FKCables" returns the FK_Cables handle, while
            // "FK_Cables" or "fkcables" fall through to default. Each public query-item property
            // declared below has a case here, so a new property needs a matching case or
            // name-based lookups will miss it.
            switch (name)
            {
                           
                // Each case goes through the property getter, so a lookup by name returns a new
                // esQueryItem, exactly as reading the property directly would.
                case "TodoGUID": return this.TodoGUID;
                case "Item": return this.Item;
                case "Description": return this.Description;
                case "AssignedTo": return this.AssignedTo;
                case "Status": return this.Status;
                case "ExpectedCompletionDate": return this.ExpectedCompletionDate;
                case "CompletedDate": return this.CompletedDate;
                case "ProjectID": return this.ProjectID;
                case "Priority": return this.Priority;
                case "RelatedProjectObject": return this.RelatedProjectObject;
                case "CreatedOn": return this.CreatedOn;
                case "ModifiedOn": return this.ModifiedOn;            
                case "RepGUID": return this.RepGUID;            
                // User5 through User12 map to String columns, UserInt1 through UserInt12 to Int32
                // and UserBool1 through UserBool12 to Boolean, as the getters below show.
                case "User5": return this.User5;
                case "User6": return this.User6;
                case "User7": return this.User7;
                case "User8": return this.User8;
                case "User9": return this.User9;
                case "User10": return this.User10;
                case "User11": return this.User11;
                case "User12": return this.User12;
                case "UserInt1": return this.UserInt1;
                case "UserInt2": return this.UserInt2;
                case "UserInt3": return this.UserInt3;
                case "UserInt4": return this.UserInt4;
                case "UserInt5": return this.UserInt5;
                case "UserInt6": return this.UserInt6;
                case "UserInt7": return this.UserInt7;
                case "UserInt8": return this.UserInt8;
                case "UserInt9": return this.UserInt9;
                case "UserInt10": return this.UserInt10;
                case "UserInt11": return this.UserInt11;
                case "UserInt12": return this.UserInt12;
                case "UserBool1": return this.UserBool1;
                case "UserBool2": return this.UserBool2;
                case "UserBool3": return this.UserBool3;
                case "UserBool4": return this.UserBool4;
                case "UserBool5": return this.UserBool5;
                case "UserBool6": return this.UserBool6;
                case "UserBool7": return this.UserBool7;
                case "UserBool8": return this.UserBool8;
                case "UserBool9": return this.UserBool9;
                case "UserBool10": return this.UserBool10;
                case "UserBool11": return this.UserBool11;
                case "UserBool12": return this.UserBool12;            
                // The six foreign-key cases are the only ones where the matched name differs from
                // the column name: the case key drops the underscore that the getter passes on, so
                // "FKBOMMaster" yields a handle for FK_BOMMaster.
                case "FKDrawings": return this.FKDrawings;            
                case "FKCables": return this.FKCables;            
                case "FKSystems": return this.FKSystems;            
                case "FKBOMMaster": return this.FKBOMMaster;            
                case "FKWorkOrder": return this.FKWorkOrder;            
                case "FKCircuits": return this.FKCircuits;            
                case "CreatedBy": return this.CreatedBy;            
                case "ModifiedBy": return this.ModifiedBy;            
                // Unknown names return null rather than throwing, so a caller that resolves names
                // at run time must check the result before using it.
                default: return null;
            }
        }
		
		#endregion
		
	
        /// <summary>
        /// Maps to TodoList.TodoGUID
        /// </summary>
        public esQueryItem TodoGUID
        {
            get { return new esQueryItem(this, "TodoGUID", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.Item
        /// </summary>
        public esQueryItem Item
        {
            // Item is declared as String; Description and AssignedTo below are String as well.
            get { return new esQueryItem(this, "Item", esSystemType.String); }
        } 

        /// <summary>
        /// Maps to TodoList.Description
        /// </summary>
        public esQueryItem Description
        {
            get { return new esQueryItem(this, "Description", esSystemType.String); }
        } 

        /// <summary>
        /// Maps to TodoList.AssignedTo
        /// </summary>
        public esQueryItem AssignedTo
        {
            get { return new esQueryItem(this, "AssignedTo", esSystemType.String); }
        } 

        /// <summary>
        /// Maps to TodoList.Status
        /// </summary>
        public esQueryItem Status
        {
            // Status is a plain String column here; nothing in this class limits the values it can
            // be compared with.
            get { return new esQueryItem(this, "Status", esSystemType.String); }
        } 

        /// <summary>
        /// Maps to TodoList.ExpectedCompletionDate
        /// </summary>
        public esQueryItem ExpectedCompletionDate
        {
            // ExpectedCompletionDate and CompletedDate carry esSystemType.DateTime, the same type
            // as CreatedOn and ModifiedOn.
            get { return new esQueryItem(this, "ExpectedCompletionDate", esSystemType.DateTime); }
        } 

        /// <summary>
        /// Maps to TodoList.CompletedDate
        /// </summary>
        public esQueryItem CompletedDate
        {
            get { return new esQueryItem(this, "CompletedDate", esSystemType.DateTime); }
        } 

        /// <summary>
        /// Maps to TodoList.ProjectID
        /// </summary>
        public esQueryItem ProjectID
        {
            get { return new esQueryItem(this, "ProjectID", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.Priority
        /// </summary>
        public esQueryItem Priority
        {
            // Priority is declared String rather than a numeric type, so its values compare as
            // text, where "10" sorts before "9".
            get { return new esQueryItem(this, "Priority", esSystemType.String); }
        } 

        /// <summary>
        /// Maps to TodoList.RelatedProjectObject
        /// </summary>
        public esQueryItem RelatedProjectObject
        {
            // RelatedProjectObject is typed String, while the foreign-key handles below are Guid.
            get { return new esQueryItem(this, "RelatedProjectObject", esSystemType.String); }
        } 

        /// <summary>
        /// Maps to TodoList.CreatedOn
        /// </summary>
        public esQueryItem CreatedOn
        {
            get { return new esQueryItem(this, "CreatedOn", esSystemType.DateTime); }
        } 

        /// <summary>
        /// Maps to TodoList.ModifiedOn
        /// </summary>
        public esQueryItem ModifiedOn
        {
            get { return new esQueryItem(this, "ModifiedOn", esSystemType.DateTime); }
        } 


        /// <summary>
        /// Maps to TodoList.RepGUID
        /// </summary>
        public esQueryItem RepGUID
        {
            get { return new esQueryItem(this, "RepGUID", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.User5
        /// </summary>
        public esQueryItem User5
        {
            // User5 to User12 all pass esSystemType.String. Changing a column's type means
            // changing the type passed in its getter, because the switch above only forwards to
            // these getters.
            get { return new esQueryItem(this, "User5", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.User6
        /// </summary>
        public esQueryItem User6
        {
            get { return new esQueryItem(this, "User6", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.User7
        /// </summary>
        public esQueryItem User7
        {
            get { return new esQueryItem(this, "User7", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.User8
        /// </summary>
        public esQueryItem User8
        {
            get { return new esQueryItem(this, "User8", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.User9
        /// </summary>
        public esQueryItem User9
        {
            get { return new esQueryItem(this, "User9", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.User10
        /// </summary>
        public esQueryItem User10
        {
            get { return new esQueryItem(this, "User10", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.User11
        /// </summary>
        public esQueryItem User11
        {
            get { return new esQueryItem(this, "User11", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.User12
        /// </summary>
        public esQueryItem User12
        {
            get { return new esQueryItem(this, "User12", esSystemType.String); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt1
        /// </summary>
        public esQueryItem UserInt1
        {
            // UserInt1 to UserInt12 pass esSystemType.Int32 and are the only Int32 handles on this
            // query.
            get { return new esQueryItem(this, "UserInt1", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt2
        /// </summary>
        public esQueryItem UserInt2
        {
            get { return new esQueryItem(this, "UserInt2", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt3
        /// </summary>
        public esQueryItem UserInt3
        {
            get { return new esQueryItem(this, "UserInt3", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt4
        /// </summary>
        public esQueryItem UserInt4
        {
            get { return new esQueryItem(this, "UserInt4", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt5
        /// </summary>
        public esQueryItem UserInt5
        {
            get { return new esQueryItem(this, "UserInt5", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt6
        /// </summary>
        public esQueryItem UserInt6
        {
            get { return new esQueryItem(this, "UserInt6", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt7
        /// </summary>
        public esQueryItem UserInt7
        {
            get { return new esQueryItem(this, "UserInt7", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt8
        /// </summary>
        public esQueryItem UserInt8
        {
            get { return new esQueryItem(this, "UserInt8", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt9
        /// </summary>
        public esQueryItem UserInt9
        {
            get { return new esQueryItem(this, "UserInt9", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt10
        /// </summary>
        public esQueryItem UserInt10
        {
            get { return new esQueryItem(this, "UserInt10", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt11
        /// </summary>
        public esQueryItem UserInt11
        {
            get { return new esQueryItem(this, "UserInt11", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserInt12
        /// </summary>
        public esQueryItem UserInt12
        {
            get { return new esQueryItem(this, "UserInt12", esSystemType.Int32); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool1
        /// </summary>
        public esQueryItem UserBool1
        {
            // UserBool1 to UserBool12 are the only Boolean handles here.
            get { return new esQueryItem(this, "UserBool1", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool2
        /// </summary>
        public esQueryItem UserBool2
        {
            get { return new esQueryItem(this, "UserBool2", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool3
        /// </summary>
        public esQueryItem UserBool3
        {
            get { return new esQueryItem(this, "UserBool3", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool4
        /// </summary>
        public esQueryItem UserBool4
        {
            get { return new esQueryItem(this, "UserBool4", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool5
        /// </summary>
        public esQueryItem UserBool5
        {
            get { return new esQueryItem(this, "UserBool5", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool6
        /// </summary>
        public esQueryItem UserBool6
        {
            get { return new esQueryItem(this, "UserBool6", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool7
        /// </summary>
        public esQueryItem UserBool7
        {
            get { return new esQueryItem(this, "UserBool7", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool8
        /// </summary>
        public esQueryItem UserBool8
        {
            get { return new esQueryItem(this, "UserBool8", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool9
        /// </summary>
        public esQueryItem UserBool9
        {
            get { return new esQueryItem(this, "UserBool9", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool10
        /// </summary>
        public esQueryItem UserBool10
        {
            get { return new esQueryItem(this, "UserBool10", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool11
        /// </summary>
        public esQueryItem UserBool11
        {
            get { return new esQueryItem(this, "UserBool11", esSystemType.Boolean); }
        }

        /// <summary>
        /// Maps to TodoList.UserBool12
        /// </summary>
        public esQueryItem UserBool12
        {
            get { return new esQueryItem(this, "UserBool12", esSystemType.Boolean); }
        } 

        /// <summary>
        /// Maps to TodoList.FK_Drawings
        /// </summary>
        public esQueryItem FKDrawings
        {
            // Here the property name and the column name differ. A lookup through
            // QueryItemFromName needs "FKDrawings", while the handle it returns refers to the
            // FK_Drawings column.
            get { return new esQueryItem(this, "FK_Drawings", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.FK_Cables
        /// </summary>
        public esQueryItem FKCables
        {
            // FK_Cables follows the same split between property name and column name as
            // FKDrawings.
            get { return new esQueryItem(this, "FK_Cables", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.FK_Systems
        /// </summary>
        public esQueryItem FKSystems
        {
            // FKSystems resolves to FK_Systems; a lookup for "FK_Systems" hits default and returns
            // null.
            get { return new esQueryItem(this, "FK_Systems", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.FK_BOMMaster
        /// </summary>
        public esQueryItem FKBOMMaster
        {
            // FK_BOMMaster keeps its column casing; the property name removes only the underscore.
            get { return new esQueryItem(this, "FK_BOMMaster", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.FK_WorkOrder
        /// </summary>
        public esQueryItem FKWorkOrder
        {
            get { return new esQueryItem(this, "FK_WorkOrder", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.FK_Circuits
        /// </summary>
        public esQueryItem FKCircuits
        {
            // FK_Circuits is the last foreign-key handle, and all six of them are typed Guid.
            get { return new esQueryItem(this, "FK_Circuits", esSystemType.Guid); }
        } 

        /// <summary>
        /// Maps to TodoList.CreatedBy
        /// </summary>
        public esQueryItem CreatedBy
        {
            // CreatedBy and ModifiedBy are String handles, unlike CreatedOn and ModifiedOn, which
            // are DateTime.
            get { return new esQueryItem(this, "CreatedBy", esSystemType.String); }
        } 

        /// <summary>
        /// Maps to TodoList.ModifiedBy
        /// </summary>
        public esQueryItem ModifiedBy
        {
            // ModifiedBy is also the last case in QueryItemFromName. Any column added after it
            // needs both a getter here and a case there.
            get { return new esQueryItem(this, "ModifiedBy", esSystemType.String); }
        } 
	}
}
