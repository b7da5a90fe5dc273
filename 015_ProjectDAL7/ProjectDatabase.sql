-- AldaVio project database (015 AldaVio.ProjectFile.DAL), SQLite.
-- One table per metadata class of the data layer (the Destination of its provider map), each with its _tombstones twin;
-- columns in metadata order, types as the esDefault type map says (length/precision from the column metadata),
-- primary keys and defaults as the metadata says. SQL Server defaults are written in SQLite: (newid()) -> a random
-- lower-case GUID text, the random-int key of LockCables/LockSys -> abs(random()), ((0)) -> 0.
-- Guids are stored as text, booleans as 0/1, dates as ISO text (see stubs/EntitySpaces).

-- AccountInfo (AccountInfoMetadata)
CREATE TABLE "AccountInfo" (
    "AccountInfoGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "AccountName" nvarchar(255),
    "ContactName" nvarchar(255),
    "ContactPhone" nvarchar(255),
    "ContactFax" nvarchar(255),
    "ContactEmail" nvarchar(255),
    "AccountWebsite" nvarchar(255),
    "AccountAddress1" nvarchar(255),
    "AccountAddress2" nvarchar(255),
    "AccountCity" nvarchar(255),
    "AccountState" nvarchar(255),
    "AccountPostalCode" nvarchar(255),
    "User1" nvarchar(255),
    "User2" nvarchar(255),
    "User3" nvarchar(255),
    "ProjectID" uniqueidentifier,
    "User4" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- AccountInfoTombstones (AccountInfoTombstonesMetadata)
CREATE TABLE "AccountInfo_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- BOMDetail (BOMDetailMetadata)
CREATE TABLE "BOMDetail" (
    "BomDetailGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FileName" nvarchar(50) NOT NULL,
    "BOMClass" nvarchar(50),
    "Manufacturer" nvarchar(50),
    "Item" nvarchar(50),
    "QTY" int,
    "Vendor1" nvarchar(50),
    "Vendor2" nvarchar(50),
    "Cost1" real,
    "Cost2" real,
    "Ext1" real,
    "Ext2" real,
    "Status" nvarchar(50),
    "User1" nchar(50),
    "User2" nchar(50),
    "User3" nchar(50),
    "User4" nchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- BOMDetailTombstones (BOMDetailTombstonesMetadata)
CREATE TABLE "BOMDetail_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- BOMMaster (BOMMasterMetadata)
CREATE TABLE "BOMMaster" (
    "BOMFileName" nvarchar(50) NOT NULL,
    "BOMDate" datetime,
    "BOMDescription" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "BomMasterGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "User1" nchar(50),
    "User2" nchar(50),
    "User3" nchar(50),
    "User4" nchar(50),
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- BOMMasterTombstones (BOMMasterTombstonesMetadata)
CREATE TABLE "BOMMaster_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- CableConductors (CableConductorsMetadata)
CREATE TABLE "CableConductors" (
    "PtoPID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "CableID" uniqueidentifier,
    "Conn1" nvarchar(50),
    "Pin1" nvarchar(50),
    "Function1" nvarchar(50),
    "Conn2" nvarchar(50),
    "Pin2" nvarchar(50),
    "Function2" nvarchar(50),
    "CableManu" nvarchar(50),
    "CablePN" nvarchar(50),
    "Conductor" nvarchar(50),
    "ColorCode" nvarchar(50),
    "PairNumber" nvarchar(50),
    "PairColorCode" nvarchar(50),
    "Gauge" nvarchar(50),
    "Notes" nvarchar(255),
    "Conn1JumperedTo" nvarchar(50),
    "Conn2JumperedTo" nvarchar(50),
    "TerminationMethod1" nvarchar(50),
    "TerminationMethod2" nvarchar(50),
    "DetailSheet" nvarchar(255),
    "CreatedBy" nvarchar(50),
    "CurrentProjectRevision" nvarchar(50),
    "User1" nvarchar(255),
    "User2" nvarchar(255),
    "User3" nvarchar(255),
    "User4" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- CableConductorsTombstones (CableConductorsTombstonesMetadata)
CREATE TABLE "CableConductors_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- CableNoFormatDetail (CableNoFormatDetailMetadata)
CREATE TABLE "CableNoFormatDetail" (
    "FormatDetailGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ID" int,
    "CableFormat" nvarchar(50),
    "Field" nvarchar(50),
    "Sequential" bit DEFAULT 0,
    "SeqOn" nvarchar(50),
    "Format" nvarchar(50),
    "AllowNull" bit,
    "UserEdit" bit DEFAULT 0,
    "AlwaysDisplay" bit DEFAULT 0,
    "Order" int DEFAULT 0,
    "SSMA_TimeStamp" timestamp NOT NULL DEFAULT (randomblob(8)),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "FK_CableFormatMaster" uniqueidentifier
);

-- CableNoFormatDetailTombstones (CableNoFormatDetailTombstonesMetadata)
CREATE TABLE "CableNoFormatDetail_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- CableNoFormatMaster (CableNoFormatMasterMetadata)
CREATE TABLE "CableNoFormatMaster" (
    "FormatGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FormatName" nvarchar(50) NOT NULL,
    "FormatDescription" nvarchar(255),
    "FormatMaskSimple" nvarchar,
    "FormatMaskComplex" nvarchar,
    "SelectedFormat" bit DEFAULT 0,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- CableNoFormatMasterTombstones (CableNoFormatMasterTombstonesMetadata)
CREATE TABLE "CableNoFormatMaster_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Cables (CablesMetadata)
CREATE TABLE "Cables" (
    "CableGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "CableID" int,
    "CableTypeManu" nvarchar(50),
    "CableType" nvarchar(50),
    "CableNoPrefix" nvarchar(50),
    "CableMask" varchar(255),
    "CableNo" nvarchar(50),
    "CableNoSuffix" nvarchar(50),
    "SRCSys" nvarchar(50),
    "DestSys" nvarchar(50),
    "SRCPin" nvarchar(50),
    "DestPin" nvarchar(50),
    "SRCLoc" nvarchar(255),
    "SRCEl" nvarchar(255),
    "DestLoc" nvarchar(255),
    "DestEl" nvarchar(255),
    "SRCConn" nvarchar(50),
    "DestConn" nvarchar(50),
    "Integrator" nvarchar(50),
    "Sheet" nvarchar(100),
    "SRCAlias" nvarchar(50),
    "DSTAlias" nvarchar(50),
    "Available" bit DEFAULT 0,
    "SignalType" nvarchar(50),
    "Length" float DEFAULT 0,
    "ReplacedBY" nvarchar(50),
    "MultiCore" bit DEFAULT 0,
    "AvailableCores" bit DEFAULT 0,
    "DateOriginated" datetime,
    "DateModified" datetime,
    "ProjectRevision" nvarchar(50),
    "Status" nvarchar(50),
    "Owner" nvarchar(50),
    "CreatedBy" nvarchar(50),
    "User1" nvarchar(255),
    "User2" nvarchar(255),
    "User3" nvarchar(255),
    "User4" nvarchar(255),
    "IsSDReversed" bit,
    "IsVirtual" bit,
    "IsJumper" bit,
    "IsHorizontal" bit,
    "IsRiser" bit,
    "IsBackbone" bit,
    "IsLockDelete" bit,
    "FiberMode" nvarchar(50),
    "NamedPath" nvarchar(50),
    "CktNo" nvarchar(50),
    "CktStrandNumber" int,
    "CktOrdinal" int,
    "CktSrc" nvarchar(50),
    "CktDst" nvarchar(50),
    "CktID" uniqueidentifier,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(255),
    "User6" nvarchar(255),
    "User7" nvarchar(255),
    "User8" nvarchar(255),
    "User9" nvarchar(255),
    "User10" nvarchar(255),
    "User11" nvarchar(255),
    "User12" nvarchar(255),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "CoreNumber" int,
    "SRCdB" nchar(10),
    "DSTdB" nchar(10),
    "Deleted" bit,
    "ModifiedBy" text,
    "EndOfLife" bit,
    "Narrative" text,
    "Vendor1" nvarchar,
    "Vendor2" nvarchar,
    "IsBlindPatch" bit,
    "DestSheet" nvarchar
);

-- CablesTombstones (CablesTombstonesMetadata)
CREATE TABLE "Cables_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- CablesDrawingsCables (CablesDrawingsCablesMetadata)
CREATE TABLE "cables_drawings_cables" (
    "cableDrawCableGuid" uniqueidentifier NOT NULL,
    "FigureHandle" nvarchar(50) NOT NULL,
    "DrawingID" uniqueidentifier NOT NULL,
    "CableID" uniqueidentifier NOT NULL,
    "SrcSys" nvarchar(50),
    "SrcPin" nvarchar(50),
    "DestSys" nvarchar(50),
    "DestPin" nvarchar(50),
    "CableNo" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    PRIMARY KEY ("cableDrawCableGuid", "FigureHandle", "DrawingID", "CableID")
);

-- CablesDrawingsCablesTombstones (CablesDrawingsCablesTombstonesMetadata)
CREATE TABLE "cables_drawings_cables_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Chases (ChasesMetadata)
CREATE TABLE "Chases" (
    "ChaseGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ChaseName" nvarchar(50),
    "ChaseStartLocation" nvarchar(50),
    "ChaseEndLocation" nvarchar(50),
    "ChaseDescription" nvarchar(50),
    "ChaseFillLevel" nchar(10),
    "ChaseType" nvarchar(50),
    "ChaseCapacity" bigint,
    "CircuitID" uniqueidentifier,
    "ChaseLength" bigint,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User1" nvarchar(255),
    "User2" nvarchar(255),
    "User3" nvarchar(255),
    "User4" nvarchar(255),
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- ChasesTombstones (ChasesTombstonesMetadata)
CREATE TABLE "Chases_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Circuits (CircuitsMetadata)
CREATE TABLE "Circuits" (
    "CktGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "CktNO" nvarchar(255),
    "CktSrc" nvarchar(255),
    "CktSrcPort" nvarchar(255),
    "CktDst" nvarchar(255),
    "CktDstPort" nvarchar(255),
    "CktDescription" nvarchar(255),
    "CktStrandCount" nvarchar(255),
    "IPAddress" nvarchar(255),
    "SubNetMask" nvarchar(255),
    "CktSrcLocation" nvarchar(255),
    "CktDstLocation" nvarchar(255),
    "Owner" nvarchar(255),
    "Status" nvarchar(255),
    "User1" nvarchar(255),
    "User2" nvarchar(255),
    "User3" nvarchar(255),
    "User4" nvarchar(255),
    "InServiceDate" datetime,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "DesignedBy" nvarchar(50),
    "ApprovedBy" nvarchar(50),
    "ITSystem" text,
    "EnteredBy" nvarchar(50),
    "EnteredDate" datetime,
    "Narrative" text
);

-- CircuitsTombstones (CircuitsTombstonesMetadata)
CREATE TABLE "Circuits_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Customers (CustomersMetadata)
CREATE TABLE "Customers" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "CustomerName" nvarchar(255),
    "CustomerFirstName" nvarchar(255),
    "CustomerLastName" nvarchar(255),
    "PhoneOffice" nvarchar(255),
    "PhoneCell" nvarchar(255),
    "PhoneHome" nvarchar(255),
    "EmailWork" nvarchar(255),
    "EmailHome" nvarchar(255),
    "Address1" nvarchar(255),
    "Address2" nvarchar(255),
    "Address3" nvarchar(255),
    "City" nvarchar(255),
    "State" nvarchar(255),
    "Country" nvarchar(255),
    "Zip" nvarchar(255)
);

-- DefaultDisplaySettings (DefaultDisplaySettingsMetadata)
CREATE TABLE "DefaultDisplaySettings" (
    "DefaultDisplaySettingsGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DescriptorIndexes" nvarchar(255),
    "DescriptorVSpacing" nvarchar(50),
    "DescriptorHOffset" nvarchar(50),
    "UseProjectDisplaySettings" bit DEFAULT 0,
    "ProjectDisplaySettings" nvarchar(255),
    "SSMA_TimeStamp" timestamp NOT NULL DEFAULT (randomblob(8)),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- DefaultDisplaySettingsTombstones (DefaultDisplaySettingsTombstonesMetadata)
CREATE TABLE "DefaultDisplaySettings_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- DiscrepancyReport (DiscrepancyReportMetadata)
CREATE TABLE "DiscrepancyReport" (
    "DiscrepGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Category" nvarchar(50),
    "SysName" nvarchar(50),
    "Port" nvarchar(50),
    "PortType" nvarchar(50),
    "Description" nvarchar(255),
    "CableNo" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- DiscrepancyReportTombstones (DiscrepancyReportTombstonesMetadata)
CREATE TABLE "DiscrepancyReport_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Documents (DocumentsMetadata)
CREATE TABLE "Documents" (
    "PK_Doc" uniqueidentifier NOT NULL PRIMARY KEY,
    "FK_Others" uniqueidentifier,
    "Name" text,
    "Description" text,
    "Origin" text,
    "CreatedBy" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "DocumentBlob" image,
    "FK_Cables" uniqueidentifier,
    "FK_Circuits" uniqueidentifier,
    "FK_Customers" uniqueidentifier,
    "FK_NamedPaths" uniqueidentifier,
    "FK_SalesMasterData" uniqueidentifier,
    "FK_Systems" uniqueidentifier,
    "FK_WorkOrder" uniqueidentifier,
    "FK_BOMMaster" uniqueidentifier
);

-- DocumentsTombstones (DocumentsTombstonesMetadata)
CREATE TABLE "Documents_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- DrawingRevisions (DrawingRevisionsMetadata)
CREATE TABLE "DrawingRevisions" (
    "DwgRevGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DrawingID" uniqueidentifier,
    "RevisionName" nvarchar(50),
    "RevisionDescription" nvarchar(255),
    "RevisionDate" datetime,
    "Current" bit,
    "ArchivePath" nvarchar(255),
    "Notes" text,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- DrawingRevisionsTombstones (DrawingRevisionsTombstonesMetadata)
CREATE TABLE "DrawingRevisions_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Drawings (DrawingsMetadata)
CREATE TABLE "Drawings" (
    "DrawingGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ProjectID" uniqueidentifier,
    "DrawingName" nvarchar(255),
    "DrawingShort" nvarchar(50),
    "DrawingLong" nvarchar(255),
    "CurrentRevision" nvarchar(50) DEFAULT 0,
    "DrawingNumber" nvarchar(50),
    "FSCM" nvarchar(50),
    "SheetPrefix" nvarchar(50),
    "DrawingPath" varchar(255),
    "Locked" bit DEFAULT 0,
    "LockedBy" nvarchar(50),
    "User1" nvarchar(50),
    "User2" nvarchar(50),
    "User3" nvarchar(50),
    "User4" nvarchar(50),
    "CheckedOut" bit,
    "CheckedOutBy" nvarchar(50),
    "ExpectedReturnDate" datetime,
    "ExcludeFromProject" bit,
    "Status" nvarchar(50),
    "CurrentOwner" nvarchar(50),
    "CreatedDate" datetime,
    "ModifiedDate" datetime,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "FileBlob" image,
    "MD5" text,
    "FileTimeStamp" datetime,
    "OldPath" nvarchar,
    "OldFileName" nvarchar,
    "OldHash" nvarchar,
    "OldTimeStamp" datetime,
    "User13" nvarchar(255),
    "User14" nvarchar(255),
    "User15" nvarchar(255),
    "User16" nvarchar(255),
    "User17" nvarchar(255),
    "User18" nvarchar(255),
    "User19" nvarchar(255),
    "User20" nvarchar(255),
    "User21" nvarchar(255),
    "User22" nvarchar(255),
    "User23" nvarchar(255),
    "User24" nvarchar(255),
    "User25" nvarchar(255),
    "User26" nvarchar(255),
    "User27" nvarchar(255),
    "User28" nvarchar(255),
    "User29" nvarchar(255),
    "User30" nvarchar(255),
    "User31" nvarchar(255),
    "User32" nvarchar(255),
    "User33" nvarchar(255),
    "User34" nvarchar(255),
    "User35" nvarchar(255),
    "User36" nvarchar(255),
    "User37" nvarchar(255),
    "User38" nvarchar(255),
    "User39" nvarchar(255),
    "User40" nvarchar(255),
    "User41" nvarchar(255),
    "User42" nvarchar(255),
    "User43" nvarchar(255),
    "User44" nvarchar(255),
    "User45" nvarchar(255),
    "User46" nvarchar(255),
    "User47" nvarchar(255),
    "User48" nvarchar(255),
    "User49" nvarchar(255),
    "User50" nvarchar(255)
);

-- DrawingsTombstones (DrawingsTombstonesMetadata)
CREATE TABLE "Drawings_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- DrawingStatesEnum (DrawingStatesEnumMetadata)
CREATE TABLE "DrawingStatesEnum" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Value" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- DrawingStatesEnumTombstones (DrawingStatesEnumTombstonesMetadata)
CREATE TABLE "DrawingStatesEnum_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Groups (GroupsMetadata)
CREATE TABLE "Groups" (
    "GroupGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Name" nvarchar(50),
    "Description" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- GroupsTombstones (GroupsTombstonesMetadata)
CREATE TABLE "Groups_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Locations (LocationsMetadata)
CREATE TABLE "Locations" (
    "LocationGuid" uniqueidentifier NOT NULL PRIMARY KEY,
    "Campus" nvarchar(255),
    "Building" nvarchar(255),
    "Floor" nvarchar(255),
    "Room" nvarchar(255),
    "Rack" nvarchar(255),
    "Description" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "ModifiedBy" nvarchar(50),
    "CreatedBy" nvarchar(50),
    "GPSLat" decimal(18,13),
    "GPSLon" decimal(18,13),
    "GPSElevation" decimal(18,13),
    "GPSLocation" nvarchar,
    "User1" text,
    "User2" text,
    "User3" text,
    "User4" text,
    "User5" text,
    "User6" text,
    "User7" text,
    "User8" text,
    "User9" text,
    "User10" text,
    "User11" text,
    "User12" text,
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "QualifiedLocation" nvarchar
);

-- LocationsTombstones (LocationsTombstonesMetadata)
CREATE TABLE "Locations_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- LockCables (LockCablesMetadata)
CREATE TABLE "LockCables" (
    "LockID" int NOT NULL PRIMARY KEY DEFAULT (abs(random()) % 2147483647),
    "LockCables" bit DEFAULT 0,
    "LockedBy" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- LockCablesTombstones (LockCablesTombstonesMetadata)
CREATE TABLE "LockCables_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- LockSys (LockSysMetadata)
CREATE TABLE "LockSys" (
    "LockID" int NOT NULL PRIMARY KEY DEFAULT (abs(random()) % 2147483647),
    "LockSystems" bit DEFAULT 0,
    "LockedBy" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- LockSysTombstones (LockSysTombstonesMetadata)
CREATE TABLE "LockSys_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- NamedPaths (NamedPathsMetadata)
CREATE TABLE "NamedPaths" (
    "NamedPathGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "NamedPath" nvarchar(50),
    "PathLength" int DEFAULT 0,
    "PathLengthValue" nvarchar(50),
    "SlopFactor" float DEFAULT 0,
    "End1EntryPosition" nvarchar(50),
    "End2EntryPosition" nvarchar(50),
    "ServiceLoopLength" int DEFAULT 0,
    "End1RackSpaces" int DEFAULT 0,
    "End2RackSpaces" int DEFAULT 0,
    "SSMA_TimeStamp" timestamp NOT NULL DEFAULT (randomblob(8)),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User1" nchar(50),
    "User2" nchar(50),
    "User3" nchar(50),
    "User4" nchar(50),
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- NamedPathsTombstones (NamedPathsTombstonesMetadata)
CREATE TABLE "NamedPaths_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- NextNumbers (NextNumbersMetadata)
CREATE TABLE "NextNumbers" (
    "NumberID" uniqueidentifier NOT NULL PRIMARY KEY,
    "SequenceKey" nvarchar(255),
    "NextNumber" bigint,
    "Alpha" nvarchar(255),
    "Context" nvarchar(255)
);

-- OrphanedCables (OrphanedCablesMetadata)
CREATE TABLE "OrphanedCables" (
    "CableGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FKDrawing" uniqueidentifier,
    "Handle" nvarchar(50),
    "CableNo" nvarchar(50),
    "SRCSys" nvarchar(50),
    "QualifiedSrcLoc" nvarchar(255),
    "DestSys" nvarchar(50),
    "QualifiedDestLoc" nvarchar(255),
    "SRCPin" nvarchar(50),
    "DestPin" nvarchar(50),
    "SRCConn" nvarchar(50),
    "DestConn" nvarchar(50),
    "SignalType" nvarchar(50),
    "ProjectRevision" nvarchar(50),
    "CreatedBy" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "SrcSysLoc" nvarchar(255),
    "DestSysLoc" nvarchar(255),
    "OrphanedAt" nvarchar(50),
    "ErrorMessage" ntext
);

-- OrphanedSystems (OrphanedSystemsMetadata)
CREATE TABLE "OrphanedSystems" (
    "SysNameGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FKDrawing" uniqueidentifier,
    "FigureHandle" nvarchar(50),
    "SysName" nvarchar(50),
    "QualifiedLocation" nvarchar(255),
    "Manufacturer" nvarchar(50),
    "EquipmentName" nvarchar(50),
    "EntityType" nvarchar(50),
    "CurrentProjectRevision" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "OrphanedAt" nvarchar(50),
    "ErrorMessage" ntext
);

-- Permissions (PermissionsMetadata)
CREATE TABLE "Permissions" (
    "PermGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "GroupID" uniqueidentifier,
    "PermissonName" nvarchar(50),
    "PermissionValue" int,
    "AllowedValues" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- PermissionsTombstones (PermissionsTombstonesMetadata)
CREATE TABLE "Permissions_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- PermissionValueEnums (PermissionValueEnumsMetadata)
CREATE TABLE "PermissionValueEnums" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ValueEnum" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- PermissionValueEnumsTombstones (PermissionValueEnumsTombstonesMetadata)
CREATE TABLE "PermissionValueEnums_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectEquipment (ProjectEquipmentMetadata)
CREATE TABLE "ProjectEquipment" (
    "EquipmentGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FK_Manufacturer" uniqueidentifier,
    "EquipmentName" nvarchar(50),
    "Abbreviation" nvarchar(50),
    "AccessoryOf" nvarchar(50),
    "EquipmentDescription" nvarchar(50),
    "ManufacturerID" nvarchar(50),
    "EquipmentID" int,
    "EquipmentType" nvarchar(50),
    "EquipmentWeight" float,
    "EquipmentWeightValue" nvarchar(50),
    "EquipmentHeight" float,
    "EquipmentHValue" nvarchar(50),
    "EquipmentWidth" float,
    "EquipmentWValue" nvarchar(50),
    "EquipmentDepth" float,
    "EquipmentDValue" nvarchar(50),
    "EquipmentPower" float,
    "EquipmentPValue" nvarchar(50),
    "EquipmentVoltage" nvarchar(50),
    "EquipmentVValue" nvarchar(50),
    "DisplayAsDA" bit,
    "BlockRef" nvarchar(255),
    "EquipmentVendor1" nvarchar(50),
    "EquipmentVendor2" nvarchar(50),
    "EquipmentCost1" money,
    "EquipmentCost2" money,
    "Image" image,
    "ImagePath" nvarchar(255),
    "DocumentPath" nvarchar(255),
    "DWGIconPath" nvarchar(255),
    "SKU" nvarchar(50),
    "Approved" bit,
    "Category" ntext,
    "IndustrySectors" ntext,
    "Synonyms" ntext,
    "DisplayParams" ntext,
    "User1" nvarchar(255),
    "User2" nvarchar(255),
    "User3" nvarchar(255),
    "User4" nvarchar(255),
    "ModifiedBy" int,
    "ModifiedOn" datetime,
    "CreatedOn" datetime,
    "IsManufacturerApproved" bit,
    "IsManufacturerCreated" bit,
    "PlanViewFile" nchar(255),
    "BTU" decimal(18,0),
    "Narrative" text
);

-- ProjectEquipmentTombstones (ProjectEquipmentTombstonesMetadata)
CREATE TABLE "ProjectEquipment_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectInfo (ProjectInfoMetadata)
CREATE TABLE "ProjectInfo" (
    "Name" nvarchar(255),
    "Description" nvarchar(255),
    "CurrentProjectRevision" nvarchar(255),
    "DateCreated" datetime,
    "DateModified" datetime,
    "LastModifiedBy" nvarchar(255),
    "TotalEditTime" nvarchar(255),
    "IsSticky" bit DEFAULT 0,
    "CheckedOut" bit DEFAULT 0,
    "CheckedOutBy" nvarchar(255),
    "ExpectedReturnDate" datetime,
    "Creator" nvarchar(255),
    "Dirty" bit DEFAULT 0,
    "User1" nvarchar(255),
    "User2" nvarchar(255),
    "User3" nvarchar(255),
    "ProejctInfoGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "User4" nvarchar(255),
    "user5" nchar(10),
    "ProjectLeadPerson" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- ProjectInfoTombstones (ProjectInfoTombstonesMetadata)
CREATE TABLE "ProjectInfo_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectInputs (ProjectInputsMetadata)
CREATE TABLE "ProjectInputs" (
    "InputGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FK_Equip" uniqueidentifier,
    "EquipmentID" int,
    "Name" nvarchar(32),
    "Grouping" nvarchar(50),
    "Type" nvarchar(50),
    "Conn" nvarchar(50),
    "InputID" int,
    "DisplayOrder" smallint,
    "PinType" nvarchar(10),
    "ModifiedBy" int,
    "ModifiedOn" datetime,
    "CreatedOn" datetime
);

-- ProjectInputsTombstones (ProjectInputsTombstonesMetadata)
CREATE TABLE "ProjectInputs_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectManufacturers (ProjectManufacturersMetadata)
CREATE TABLE "ProjectManufacturers" (
    "ManuGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ManufacturerID" nvarchar(50),
    "ManufacturerName" nvarchar(50),
    "DisplayInEquipment" bit,
    "DisplayInCableTypes" bit,
    "ManfacturerWebSite" ntext,
    "ManufacturerImage" image,
    "UserAdded" nvarchar(50),
    "ModifiedBy" int,
    "ModifiedOn" datetime,
    "CreatedOn" datetime
);

-- ProjectManufacturersTombstones (ProjectManufacturersTombstonesMetadata)
CREATE TABLE "ProjectManufacturers_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectOutputs (ProjectOutputsMetadata)
CREATE TABLE "ProjectOutputs" (
    "OutputGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FkEquipment" uniqueidentifier,
    "EquipmentID" int,
    "Name" nvarchar(32),
    "Grouping" nvarchar(50),
    "Type" nvarchar(50),
    "Conn" nvarchar(50),
    "OutputID" int,
    "DisplayOrder" smallint,
    "PinType" nvarchar(10),
    "ModifiedBy" int,
    "ModifiedOn" datetime,
    "CreatedOn" datetime
);

-- ProjectOutputsTombstones (ProjectOutputsTombstonesMetadata)
CREATE TABLE "ProjectOutputs_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectRevisions (ProjectRevisionsMetadata)
CREATE TABLE "ProjectRevisions" (
    "PrjRevGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ProjectID" uniqueidentifier,
    "RevisionName" nvarchar(50),
    "RevisionDescription" varchar(255),
    "RevisionDate" datetime,
    "Current" bit,
    "ArchivePath" nvarchar(255),
    "Notes" text,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- ProjectRevisionsTombstones (ProjectRevisionsTombstonesMetadata)
CREATE TABLE "ProjectRevisions_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectSettings (ProjectSettingsMetadata)
CREATE TABLE "ProjectSettings" (
    "SettingD" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "SettingName" nvarchar(50),
    "SettingValue" nvarchar(255),
    "DefaultValue" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- ProjectSettingsTombstones (ProjectSettingsTombstonesMetadata)
CREATE TABLE "ProjectSettings_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- ProjectSignalTypes (ProjectSignalTypesMetadata)
CREATE TABLE "ProjectSignalTypes" (
    "SignalTypeGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Type" nvarchar(50),
    "Color" nvarchar(50),
    "SignalType" nvarchar(50),
    "CableManu" nvarchar(50),
    "CableRange" nchar(50),
    "CableType" nvarchar(50),
    "CableNoPrefix" nvarchar(50),
    "LineType" nvarchar(50),
    "LineTypeScale" nchar(10),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "OnLayer" nvarchar(50)
);

-- ProjectSignalTypesTombstones (ProjectSignalTypesTombstonesMetadata)
CREATE TABLE "ProjectSignalTypes_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- RelatedProjects (RelatedProjectsMetadata)
CREATE TABLE "RelatedProjects" (
    "RelatedProjGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ProjectName" nvarchar(50),
    "ProjectDescription" nvarchar(255),
    "ProjectConnectionMode" bit,
    "Path" nvarchar(255),
    "ConnectionString" nvarchar(255),
    "Host" nvarchar(50),
    "User" nvarchar(50),
    "Password" nvarchar(50),
    "ProjectLocatorFileXML" text,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- RelatedProjectsTombstones (RelatedProjectsTombstonesMetadata)
CREATE TABLE "RelatedProjects_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- RelatedProjectsSettings (RelatedProjectsSettingsMetadata)
CREATE TABLE "RelatedProjectsSettings" (
    "RelProjSetGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "RelatedProjectSearchOption" int,
    "AllowSearch" bit,
    "AllowEdit" bit,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- RelatedProjectsSettingsTombstones (RelatedProjectsSettingsTombstonesMetadata)
CREATE TABLE "RelatedProjectsSettings_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Rules (RulesMetadata)
CREATE TABLE "Rules" (
    "RuleGuid" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Context" nchar(50),
    "ExecutionOrder" smallint,
    "Expression" ntext,
    "Description" ntext,
    "CreatedOn" datetime,
    "ModifiedOn" datetime
);

-- RulesTombstones (RulesTombstonesMetadata)
CREATE TABLE "Rules_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- SalesMasterData (SalesMasterDataMetadata)
CREATE TABLE "SalesMasterData" (
    "SalesMasterGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DocType" nvarchar(255),
    "DocNo" nvarchar(255),
    "Order" nvarchar(255),
    "JobNo" nvarchar(255),
    "ProjectName" nvarchar(255),
    "SellToName" nvarchar(255),
    "RelatedProjectNo" nvarchar(255),
    "FileName" nvarchar(255),
    "ProjectID" uniqueidentifier,
    "FilePath" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- SalesMasterDataTombstones (SalesMasterDataTombstonesMetadata)
CREATE TABLE "SalesMasterData_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- SalesRowData (SalesRowDataMetadata)
CREATE TABLE "SalesRowData" (
    "SalesRowGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FK_Master" uniqueidentifier,
    "DocNo" nvarchar(255),
    "LineNo" nvarchar(255),
    "AldaVioExclusion" bit DEFAULT 0,
    "AldaVioName" nvarchar(255),
    "ItemNo" nvarchar(255),
    "PkgNo" nvarchar(255),
    "MfrCode" nvarchar(255),
    "VariantCode" nvarchar(255),
    "VendorItemNo" nvarchar(255),
    "ItemDescription" nvarchar(255),
    "OrderQty" nvarchar(255),
    "UnitOfMeas" nvarchar(255),
    "ChangeOrder" nvarchar(255),
    "ChangeOrderNo" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit
);

-- SalesRowDataTombstones (SalesRowDataTombstonesMetadata)
CREATE TABLE "SalesRowData_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- SchemaVersion (SchemaVersionMetadata)
CREATE TABLE "SchemaVersion" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Version" nchar(10)
);

-- SettingsValueEnums (SettingsValueEnumsMetadata)
CREATE TABLE "SettingsValueEnums" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY,
    "Key" nvarchar(50),
    "Value" nvarchar(255),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- SettingsValueEnumsTombstones (SettingsValueEnumsTombstonesMetadata)
CREATE TABLE "SettingsValueEnums_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- SysNameFormatDetail (SysNameFormatDetailMetadata)
CREATE TABLE "SysNameFormatDetail" (
    "SysFmtDetGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "ID" int,
    "FormatName" nvarchar(50),
    "Field" nvarchar(50),
    "Sequential" bit DEFAULT 0,
    "SeqOn" nvarchar(50),
    "Format" nvarchar(50),
    "AllowNull" bit DEFAULT 0,
    "UserEdit" bit DEFAULT 0,
    "AlwaysDisplay" bit DEFAULT 0,
    "Order" int DEFAULT 0,
    "SSMA_TimeStamp" timestamp,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "FK_SysNameFormatDetail" uniqueidentifier
);

-- SysNameFormatDetailTombstones (SysNameFormatDetailTombstonesMetadata)
CREATE TABLE "SysNameFormatDetail_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- SysNameFormatMaster (SysNameFormatMasterMetadata)
CREATE TABLE "SysNameFormatMaster" (
    "FormatGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FormatName" nvarchar(50),
    "FormatDescription" nvarchar(255),
    "FormatMaskSimple" nvarchar,
    "FormatMaskComplex" nvarchar,
    "SelectedFormat" bit DEFAULT 0,
    "CreatedOn" datetime,
    "ModifiedOn" datetime
);

-- SysNameFormatMasterTombstones (SysNameFormatMasterTombstonesMetadata)
CREATE TABLE "SysNameFormatMaster_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- SysnamesCablesSysnames (SysnamesCablesSysnamesMetadata)
CREATE TABLE "sysnames_cables_sysnames" (
    "SysCabSysGUID" uniqueidentifier NOT NULL DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FigureHandle" nvarchar(50) NOT NULL,
    "CableID" uniqueidentifier NOT NULL,
    "SysNameID" uniqueidentifier NOT NULL,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "CableNumber" nvarchar(50),
    "DrawingName" nvarchar(50),
    "SrcSys" nvarchar(50),
    "SrcPin" nvarchar(50),
    "DestSys" nvarchar(50),
    "DestPin" nvarchar(50),
    PRIMARY KEY ("SysCabSysGUID", "FigureHandle", "CableID", "SysNameID")
);

-- SysnamesCablesSysnamesTombstones (SysnamesCablesSysnamesTombstonesMetadata)
CREATE TABLE "sysnames_cables_sysnames_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- SysnamesDrawingsSysnames (SysnamesDrawingsSysnamesMetadata)
CREATE TABLE "sysnames_drawings_sysnames" (
    "SysDrawSysGUID" uniqueidentifier NOT NULL DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FigureHandle" nvarchar(50) NOT NULL,
    "DrawingID" uniqueidentifier NOT NULL,
    "SysNameID" uniqueidentifier NOT NULL,
    "SysName" nvarchar(50),
    "DrawingName" nvarchar(50),
    "EntityType" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    PRIMARY KEY ("SysDrawSysGUID", "FigureHandle", "DrawingID", "SysNameID")
);

-- SysnamesDrawingsSysnamesTombstones (SysnamesDrawingsSysnamesTombstonesMetadata)
CREATE TABLE "sysnames_drawings_sysnames_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Systems (SystemsMetadata)
CREATE TABLE "Systems" (
    "SysNameGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Sysname" nvarchar(50),
    "SysNameMask" nvarchar(255),
    "Available" bit DEFAULT 0,
    "EquipID" int DEFAULT 0,
    "Location" nvarchar(255),
    "Elevation" nvarchar(255),
    "Alias" nvarchar(50),
    "ag" nvarchar(50),
    "Manufacturer" nvarchar(50),
    "EquipmentName" nvarchar(50),
    "Flags" nvarchar(50),
    "IsSequencial" nvarchar(50),
    "Conflict" nvarchar(100),
    "DateAdded" datetime,
    "DateModified" datetime,
    "CurrentProjectRevision" nvarchar(50),
    "User1" nvarchar(50),
    "User2" nvarchar(50),
    "User3" nvarchar(50),
    "User4" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "IPAddress" nvarchar(50),
    "SubnetMask" nvarchar(50),
    "PowerConsumption" nvarchar(50),
    "PowerConsumptionUnit" nvarchar(50),
    "Weight" nvarchar(50),
    "WeightUnit" nvarchar(50),
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "GPSLat" decimal(18,0),
    "GPSLon" decimal(18,0),
    "GPSElevation" decimal(18,0),
    "GPSLocation" text,
    "BTU" decimal(18,0),
    "Deleted" bit,
    "ModifiedBy" text,
    "CreatedBy" text,
    "EndOfLife" bit,
    "Narrative" text,
    "Vendor1" nvarchar,
    "Vendor2" nvarchar,
    "Status" nvarchar,
    "EntityType" nvarchar(50)
);

-- SystemsTombstones (SystemsTombstonesMetadata)
CREATE TABLE "Systems_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- TblProjectPrefs (TblProjectPrefsMetadata)
CREATE TABLE "tblProjectPrefs" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "UsePinouts" bit DEFAULT 0,
    "PinoutConflictMode" nvarchar(80),
    "NetlistOnOpen" bit DEFAULT 0,
    "NetlistOnSave" bit DEFAULT 0,
    "SysNameDelim" nvarchar(50),
    "SysLocationDelim" nvarchar(50),
    "SysLocSlotDelim" nvarchar(50),
    "SysPinDelim" nvarchar(50),
    "SSMA_TimeStamp" timestamp NOT NULL DEFAULT (randomblob(8)),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- TblProjectPrefsTombstones (TblProjectPrefsTombstonesMetadata)
CREATE TABLE "tblProjectPrefs_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- TodoList (TodoListMetadata)
CREATE TABLE "TodoList" (
    "TodoGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Item" nvarchar(50),
    "Description" nvarchar(255),
    "AssignedTo" nvarchar(50),
    "Status" nvarchar(50),
    "ExpectedCompletionDate" datetime,
    "CompletedDate" datetime,
    "ProjectID" uniqueidentifier,
    "Priority" nvarchar(50),
    "RelatedProjectObject" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "FK_Drawings" uniqueidentifier,
    "FK_Cables" uniqueidentifier,
    "FK_Systems" uniqueidentifier,
    "FK_BOMMaster" uniqueidentifier,
    "FK_WorkOrder" uniqueidentifier,
    "FK_Circuits" uniqueidentifier,
    "CreatedBy" text,
    "ModifiedBy" text
);

-- TodoListTombstones (TodoListTombstonesMetadata)
CREATE TABLE "TodoList_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- UnassignedCables (UnassignedCablesMetadata)
CREATE TABLE "UnassignedCables" (
    "CableGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FKDrawing" uniqueidentifier,
    "Handle" nvarchar(50),
    "SRCSys" nvarchar(50),
    "DestSys" nvarchar(50),
    "SRCPin" nvarchar(50),
    "DestPin" nvarchar(50),
    "SRCConn" nvarchar(50),
    "DestConn" nvarchar(50),
    "SignalType" nvarchar(50),
    "ProjectRevision" nvarchar(50),
    "CreatedBy" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "SrcSysLoc" nvarchar(255),
    "DestSysLoc" nvarchar(255)
);

-- UnassignedCablesTombstones (UnassignedCablesTombstonesMetadata)
CREATE TABLE "UnassignedCables_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- UnassignedSystems (UnassignedSystemsMetadata)
CREATE TABLE "UnassignedSystems" (
    "SysNameGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "FKDrawing" uniqueidentifier,
    "FigureHandle" nvarchar(50),
    "Manufacturer" nvarchar(50),
    "EquipmentName" nvarchar(50),
    "EntityType" nvarchar(50),
    "CurrentProjectRevision" nvarchar(50),
    "CreatedOn" datetime,
    "ModifiedOn" datetime
);

-- UnassignedSystemsTombstones (UnassignedSystemsTombstonesMetadata)
CREATE TABLE "UnassignedSystems_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Users (UsersMetadata)
CREATE TABLE "Users" (
    "UserGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "UserName" nvarchar(50),
    "Password" nvarchar(50),
    "GroupID" uniqueidentifier,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "RepGUID" uniqueidentifier
);

-- UsersTombstones (UsersTombstonesMetadata)
CREATE TABLE "Users_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- Vias (ViasMetadata)
CREATE TABLE "VIAS" (
    "VIAGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "IDX" bigint,
    "Name" text,
    "Description" text,
    "Type" text,
    "GPSLat" decimal(18,0),
    "GPSLon" decimal(18,0),
    "GPSEl" decimal(18,0),
    "Location" nvarchar(255),
    "Elevation" nvarchar(255),
    "Ports" text,
    "FKCables" uniqueidentifier,
    "FKCircuits" uniqueidentifier,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "CreatedBy" text
);

-- VIASTombstones (VIASTombstonesMetadata)
CREATE TABLE "VIAS_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- WorkOrder (WorkOrderMetadata)
CREATE TABLE "WorkOrder" (
    "FK_ProjectGUID" uniqueidentifier,
    "WorkOrderGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "OrderDate" datetime,
    "CompletionDate" datetime,
    "Description" text,
    "AssignedTo" nchar(10),
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "Narrative" text,
    "TotalHoursEstimated" decimal(18,0),
    "TotalHoursActual" decimal(18,0),
    "FK_Customer" uniqueidentifier
);

-- WorkOrderTombstones (WorkOrderTombstonesMetadata)
CREATE TABLE "WorkOrder_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);

-- WorkOrderDetail (WorkOrderDetailMetadata)
CREATE TABLE "WorkOrderDetail" (
    "WorkDetGUID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "Item" nvarchar(50),
    "Description" nvarchar(50),
    "CableID" uniqueidentifier,
    "SysNameID" uniqueidentifier,
    "CktID" uniqueidentifier,
    "FK_WorkOrder" uniqueidentifier,
    "CreatedOn" datetime,
    "ModifiedOn" datetime,
    "User5" nvarchar(50),
    "User6" nvarchar(50),
    "User7" nvarchar(50),
    "User8" nvarchar(50),
    "User9" nvarchar(50),
    "User10" nvarchar(50),
    "User11" nvarchar(50),
    "User12" nvarchar(50),
    "UserInt1" int,
    "UserInt2" int,
    "UserInt3" int,
    "UserInt4" int,
    "UserInt5" int,
    "UserInt6" int,
    "UserInt7" int,
    "UserInt8" int,
    "UserInt9" int,
    "UserInt10" int,
    "UserInt11" int,
    "UserInt12" int,
    "UserBool1" bit,
    "UserBool2" bit,
    "UserBool3" bit,
    "UserBool4" bit,
    "UserBool5" bit,
    "UserBool6" bit,
    "UserBool7" bit,
    "UserBool8" bit,
    "UserBool9" bit,
    "UserBool10" bit,
    "UserBool11" bit,
    "UserBool12" bit,
    "Image" image,
    "EstimatedHours" decimal(18,0),
    "ActualHours" decimal(18,0),
    "Technician" nvarchar,
    "Narrative" text
);

-- WorkOrderDetailTombstones (WorkOrderDetailTombstonesMetadata)
CREATE TABLE "WorkOrderDetail_tombstones" (
    "ID" uniqueidentifier NOT NULL PRIMARY KEY DEFAULT (lower(hex(randomblob(4)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(2)) || '-' || hex(randomblob(6)))),
    "DeletedPK" uniqueidentifier,
    "DeletedDate" datetime
);
