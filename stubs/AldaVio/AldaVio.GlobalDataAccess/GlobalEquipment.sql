-- Stand-in for the AldaVio application's global equipment database: the schema of the tables that the pin-out editor (004)
-- and the archiver (006) use. Databases are created from this file (SQLite stands in for SQL Server / VistaDB).

CREATE TABLE [PinOutProfiles] (
    [PinOutProfileGUID] uniqueidentifier NOT NULL PRIMARY KEY,
    [PinoutProfileName] nvarchar(255) NULL,
    [Conn1] nvarchar(255) NULL,
    [Conn2] nvarchar(255) NULL,
    [CableManu] nvarchar(255) NULL,
    [CablePN] nvarchar(255) NULL,
    [TerminationMethod1] nvarchar(255) NULL,
    [TerminationMethod2] nvarchar(255) NULL,
    [Pin1] nvarchar(255) NULL,
    [Pin2] nvarchar(255) NULL,
    [Function1] nvarchar(255) NULL,
    [Function2] nvarchar(255) NULL,
    [Conn1JumperedTo] nvarchar(255) NULL,
    [Conn2JumperedTo] nvarchar(255) NULL,
    [PairNumber] nvarchar(255) NULL,
    [PairColorCode] nvarchar(255) NULL,
    [Conductor] nvarchar(255) NULL,
    [ColorCode] nvarchar(255) NULL,
    [Gauge] nvarchar(255) NULL,
    [Notes] ntext NULL,
    [ModifiedOn] datetime NULL
);

CREATE TABLE [Pins] (
    [PinGUID] uniqueidentifier NOT NULL PRIMARY KEY,
    [ConnectorName] nvarchar(255) NULL,
    [ProfileName] nvarchar(255) NULL,
    [Function] nvarchar(255) NULL,
    [ModifiedOn] datetime NULL
);

CREATE TABLE [Connectors] (
    [ConnectorGUID] uniqueidentifier NOT NULL PRIMARY KEY,
    [Connector] nvarchar(255) NULL,
    [ModifiedOn] datetime NULL
);

CREATE TABLE [Manufacturers] (
    [ManufacturerID] uniqueidentifier NOT NULL PRIMARY KEY,
    [ManufacturerName] nvarchar(255) NULL,
    [DisplayInCableTypes] bit NULL,
    [ModifiedOn] datetime NULL
);

CREATE TABLE [CableTypes] (
    [CableTypeGUID] uniqueidentifier NOT NULL PRIMARY KEY,
    [ManufacturerID] uniqueidentifier NULL,
    [CableTypeName] nvarchar(255) NULL,
    [ModifiedOn] datetime NULL
);

CREATE TABLE [Equipment] (
    [EquipmentGUID] uniqueidentifier NOT NULL PRIMARY KEY,
    [EquipmentName] nvarchar(255) NULL,
    [ModifiedOn] datetime NULL
);

CREATE TABLE [Inputs] (
    [InputGUID] uniqueidentifier NOT NULL PRIMARY KEY,
    [EquipmentGUID] uniqueidentifier NULL,
    [Name] nvarchar(255) NULL,
    [Conn] nvarchar(255) NULL,
    [PinType] nvarchar(255) NULL,
    [IsSelected] bit NULL,
    [ModifiedOn] datetime NULL
);

CREATE TABLE [Outputs] (
    [OutputGUID] uniqueidentifier NOT NULL PRIMARY KEY,
    [EquipmentGUID] uniqueidentifier NULL,
    [Name] nvarchar(255) NULL,
    [Conn] nvarchar(255) NULL,
    [PinType] nvarchar(255) NULL,
    [IsSelected] bit NULL,
    [ModifiedOn] datetime NULL
);
