-- Schema of the permissions database of AldaVio.Permissions.DAL (012): tables Users, Groups, Permissions, Projects,
-- columns as the metadata classes say. SQLite stands in for SQL Server / VistaDB; GUIDs are text, a new random GUID stands in for newid().
CREATE TABLE "Users" (
    "Pk" INTEGER PRIMARY KEY AUTOINCREMENT,
    "UserName" NVARCHAR(50),
    "Group" NVARCHAR(50)
);

CREATE TABLE "Groups" (
    "PK" INTEGER PRIMARY KEY AUTOINCREMENT,
    "GroupName" NVARCHAR(50) NOT NULL,
    "Description" TEXT
);

CREATE TABLE "Permissions" (
    "Name" NVARCHAR(50),
    "AllowEdit" BIT,
    "AllowDelete" BIT,
    "AllowAddNew" BIT,
    "GroupName" NVARCHAR(255),
    "PermGUID" TEXT NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-' || substr('89ab', 1 + (abs(random()) % 4), 1) || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6)))),
    "FK_Groups" INTEGER REFERENCES "Groups" ("PK")
);

CREATE TABLE "Projects" (
    "ProjectName" NVARCHAR(50),
    "ProjectPath" NVARCHAR(255),
    "ProjectGUID" TEXT DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-4' || substr(hex(randomblob(2)), 2) || '-' || substr('89ab', 1 + (abs(random()) % 4), 1) || substr(hex(randomblob(2)), 2) || '-' || hex(randomblob(6))))
);
