CREATE SCHEMA IF NOT EXISTS zalraria;

CREATE TABLE zalraria."Company" (
    "Id" serial PRIMARY KEY,
    "PublicId" text,
    "Name" text,
    "AppName" text,
    "Key" text,
    "Language" text,
    "AdminUserId" bigint NOT NULL,
    "MaxUserCount" integer NOT NULL,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."ApiToken" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "TokenKey" text,
    "UsageCount" bigint NOT NULL,
    "Description" text,
    "CreatedAt" timestamp NOT NULL,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."User" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "PublicId" text,
    "Email" text,
    "UserName" text,
    "Password" text,
    "FirstName" text,
    "LastName" text,
    "ActiveLanguage" text,
    "ActiveTheme" text,
    "ActiveMenuId" text,
    "WelcomeUrl" text,
    "ImageUrl" text,
    "MobileNumber" text,
    "IdentityNumber" text,
    "Department" text,
    "Degree" text,
    "StartedAt" timestamp,
    "EndedAt" timestamp,
    "BornAt" timestamp,
    "Extension" text,
    "Level1ManagerPublicId" text,
    "Level2ManagerPublicId" text,
    "Level3ManagerPublicId" text,
    "SpecificCode1" text,
    "SpecificCode2" text,
    "SpecificCode3" text,
    "BuddyPublicId" text,
    "IsAdmin" boolean NOT NULL,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."UserGroup" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "PublicId" text,
    "Name" text,
    "Description" text,
    "ParentId" bigint,
    "ActiveMenuPublicId" text,
    "SpecificCode1" text,
    "SpecificCode2" text,
    "SpecificCode3" text,
    "AdminPublicIds" text,
    "IsSystem" boolean NOT NULL,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."PermissionGroup" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "PublicId" text,
    "Name" text,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."UserUserGroup" (
    "Id" bigserial PRIMARY KEY,
    "UserId" bigint NOT NULL,
    "UserGroupId" bigint NOT NULL
);

CREATE TABLE zalraria."UserPermissionGroup" (
    "Id" bigserial PRIMARY KEY,
    "UserId" bigint NOT NULL,
    "PermissionGroupId" bigint NOT NULL
);

CREATE TABLE zalraria."Permission" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "UserId" bigint,
    "PermissionGroupId" bigint,
    "ActionName" text,
    "CustomObjectId" bigint,
    "IsAllowed" boolean NOT NULL,
    "IsCreateAllowed" boolean NOT NULL,
    "IsReadAllowed" boolean NOT NULL,
    "IsReadDocumentsAllowed" boolean NOT NULL,
    "IsDataExportsAllowed" boolean NOT NULL,
    "IsReadDetailAllowed" boolean NOT NULL,
    "IsUpdateAllowed" boolean NOT NULL,
    "IsDeleteAllowed" boolean NOT NULL
);

CREATE TABLE zalraria."CustomObject" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "PublicId" text,
    "Name" text,
    "FormulaName" text,
    "RequiredFieldFormulaName" text,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."Field" (
    "Id" bigserial PRIMARY KEY,
    "CustomObjectId" bigint NOT NULL,
    "PublicId" text,
    "Name" text,
    "FormulaName" text,
    "FieldTypeId" integer NOT NULL,
    "DefaultValue" text,
    "IsRequired" boolean NOT NULL,
    "IsUnique" boolean NOT NULL,
    "TableId" bigint,
    "LookupObjectId" bigint,
    "ViewFilterPublicId" text,
    "PredefinedPublicId" text,
    "ControllingPublicId" text,
    "DecimalPlaces" integer NOT NULL,
    "IsThousandSeparator" boolean NOT NULL,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."FieldItem" (
    "Id" bigserial PRIMARY KEY,
    "FieldId" bigint NOT NULL,
    "PublicId" text,
    "Name" text,
    "ControllingItemPublicId" text,
    "Order" integer NOT NULL
);

CREATE TABLE zalraria."Predefined" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "PublicId" text,
    "Name" text
);

CREATE TABLE zalraria."PredefinedItem" (
    "Id" bigserial PRIMARY KEY,
    "PredefinedId" bigint NOT NULL,
    "PublicId" text,
    "Name" text,
    "ControllingItemPublicId" text,
    "Order" integer NOT NULL
);

CREATE TABLE zalraria."Record" (
    "Id" bigserial PRIMARY KEY,
    "CustomObjectId" bigint NOT NULL,
    "PublicId" text,
    "Version" bigint NOT NULL,
    "CreatedBy" bigint NOT NULL,
    "CreatedAt" timestamp NOT NULL,
    "UpdatedBy" bigint,
    "UpdatedAt" timestamp,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."RecordValue" (
    "Id" bigserial PRIMARY KEY,
    "RecordId" bigint NOT NULL,
    "FieldId" bigint NOT NULL,
    "RowNumber" integer,
    "Value" text
);

CREATE TABLE zalraria."Document" (
    "Id" bigserial PRIMARY KEY,
    "CompanyId" integer NOT NULL,
    "PublicId" text,
    "Name" text,
    "Path" text,
    "Extention" text,
    "MimeType" text,
    "CustomObjectPublicId" text,
    "FieldPublicId" text,
    "OwnedBy" bigint NOT NULL,
    "CreatedAt" timestamp NOT NULL
);

CREATE TABLE zalraria."ViewFilter" (
    "Id" bigserial PRIMARY KEY,
    "CustomObjectId" bigint NOT NULL,
    "PublicId" text,
    "Name" text,
    "CriteriaExpression" text,
    "OrderingFieldPublicId" text,
    "IsAscending" boolean NOT NULL,
    "IsDefaultFilter" boolean NOT NULL,
    "IsSystemFilter" boolean NOT NULL,
    "IsAdHoc" boolean NOT NULL,
    "IsActive" boolean NOT NULL
);

CREATE TABLE zalraria."ViewFilterCriteria" (
    "Id" bigserial PRIMARY KEY,
    "ViewFilterId" bigint NOT NULL,
    "Number" integer NOT NULL,
    "FieldPublicId" text,
    "OperatorPublicId" text,
    "Value" text
);

CREATE TABLE zalraria."ViewFilterField" (
    "Id" bigserial PRIMARY KEY,
    "ViewFilterId" bigint NOT NULL,
    "FieldId" bigint NOT NULL,
    "Order" integer NOT NULL
);

CREATE TABLE zalraria."LookupRelation" (
    "Id" bigserial PRIMARY KEY,
    "CustomObjectId" bigint NOT NULL,
    "PublicId" text,
    "Name" text,
    "LookupObjectId" bigint NOT NULL,
    "FieldPublicId" text,
    "ViewFilterPublicId" text,
    "IsActive" boolean NOT NULL
);

