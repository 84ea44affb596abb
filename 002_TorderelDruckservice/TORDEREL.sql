-- The TORDEREL layout database (tables u_ps_*) used by 002 ConvSQL and 005 LayoutDB admin tool, in
-- the form the SqlServer stand-in runs it: a SQLite file, made with
--   sqlite3 LayoutDB.MDF < TORDEREL.sql
-- Identity columns are INTEGER PRIMARY KEY AUTOINCREMENT, text columns compare case-insensitively
-- like SQL Server's default collation. The tables copied from an Access layout database keep the
-- Access column names and get AppId (the u_ps_Application row they belong to); rows with AppId NULL
-- are the database's own (the admin user 1).

CREATE TABLE u_ps_Application (
  AppId INTEGER PRIMARY KEY AUTOINCREMENT,
  DataPathId UNIQUEIDENTIFIER COLLATE NOCASE,
  DataPath NVARCHAR(260) NOT NULL COLLATE NOCASE,
  KomponentId NVARCHAR(8) NOT NULL COLLATE NOCASE,
  ServerName NVARCHAR(64) COLLATE NOCASE,
  IndexKonfig INT,
  InsertDate DATETIME,
  LastUsed DATETIME NULL
);

CREATE TABLE u_ps_DBGeneral (
  VersionDB NVARCHAR(20) COLLATE NOCASE,
  VersionApp NVARCHAR(20) COLLATE NOCASE,
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_Integrity (
  IntegrityFlag INT,
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_User (
  UserID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name NVARCHAR(64) COLLATE NOCASE,
  AppId INT NULL REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_Printer (
  PrinterID INTEGER PRIMARY KEY AUTOINCREMENT,
  Printer NVARCHAR(260) COLLATE NOCASE,
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_DuplicateText (
  DuplicateTextID INTEGER PRIMARY KEY AUTOINCREMENT,
  DuplicateText NVARCHAR(255) COLLATE NOCASE,
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_DocType (
  DocTypeID INTEGER PRIMARY KEY AUTOINCREMENT,
  DocType NVARCHAR(64) COLLATE NOCASE,
  KanzleiLayoutID INT NULL REFERENCES u_ps_LayoutVariant (LayoutVariantID),
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_LayoutVariant (
  LayoutVariantID INTEGER PRIMARY KEY AUTOINCREMENT,
  DocTypeID INT REFERENCES u_ps_DocType (DocTypeID),
  Name NVARCHAR(64) COLLATE NOCASE,
  Owner INT REFERENCES u_ps_User (UserID),
  Parent INT NULL REFERENCES u_ps_LayoutVariant (LayoutVariantID),
  DuplicateParent INT NULL REFERENCES u_ps_LayoutVariant (LayoutVariantID),
  Date DATETIME,
  Layout IMAGE,
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_ExtendedAttributes (
  LayoutVariantID INT REFERENCES u_ps_LayoutVariant (LayoutVariantID),
  AttributeName NVARCHAR(64) COLLATE NOCASE,
  AttributeValue NVARCHAR(255) COLLATE NOCASE,
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_ExtendedAttributesDocType (
  DocTypeID INT REFERENCES u_ps_DocType (DocTypeID),
  AttributeName NVARCHAR(64) COLLATE NOCASE,
  AttributeValue NVARCHAR(255) COLLATE NOCASE,
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_DuplicateLayoutAssign (
  LayoutVariantID INT REFERENCES u_ps_LayoutVariant (LayoutVariantID),
  DuplicateTextID INT REFERENCES u_ps_DuplicateText (DuplicateTextID),
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_DfltLayoutAssign (
  UserID INT REFERENCES u_ps_User (UserID),
  DocTypeID INT REFERENCES u_ps_DocType (DocTypeID),
  LayoutVariantID INT REFERENCES u_ps_LayoutVariant (LayoutVariantID),
  PrinterID INT NULL REFERENCES u_ps_Printer (PrinterID),
  AppId INT REFERENCES u_ps_Application (AppId)
);

CREATE TABLE u_ps_Tool (
  ToolID INTEGER PRIMARY KEY AUTOINCREMENT,
  Tool NVARCHAR(255) COLLATE NOCASE,
  AppId INT REFERENCES u_ps_Application (AppId)
);

INSERT INTO u_ps_User (UserID, Name, AppId) VALUES (1, 'Admin', NULL);
