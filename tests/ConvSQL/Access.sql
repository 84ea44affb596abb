-- An Access print-layout database as ConvSQL (002) reads it through the Jet stand-in: a SQLite file
-- holding the Access tables (sqlite3 Access.mdb < Access.sql). User 1 is Access's own admin user.
CREATE TABLE DBGeneral (VersionDB TEXT, VersionApp TEXT);
CREATE TABLE Integrity (IntegrityFlag INT);
CREATE TABLE User (UserID INT PRIMARY KEY, Name TEXT);
CREATE TABLE Printer (PrinterID INT PRIMARY KEY, Printer TEXT);
CREATE TABLE DuplicateText (DuplicateTextID INT PRIMARY KEY, DuplicateText TEXT);
CREATE TABLE DocType (DocTypeID INT PRIMARY KEY, DocType TEXT, KanzleiLayoutID INT);
CREATE TABLE LayoutVariant (LayoutVariantID INT PRIMARY KEY, DocTypeID INT, Name TEXT, Owner INT, Parent INT, DuplicateParent INT, Date TEXT, Layout BLOB);
CREATE TABLE ExtendedAttributes (LayoutVariantID INT, AttributeName TEXT, AttributeValue TEXT);
CREATE TABLE ExtendedAttributesDocType (DocTypeID INT, AttributeName TEXT, AttributeValue TEXT);
CREATE TABLE DuplicateLayoutAssign (LayoutVariantID INT, DuplicateTextID INT);
CREATE TABLE DfltLayoutAssign (UserID INT, DocTypeID INT, LayoutVariantID INT, PrinterID INT);

INSERT INTO DBGeneral VALUES ('10.2', '10.2.1');
INSERT INTO Integrity VALUES (0);
INSERT INTO User VALUES (1, 'Admin'), (2, 'Meier'), (3, 'Schulz');
INSERT INTO Printer VALUES (1, '\\PRINTSRV\Laser1'), (2, '\\PRINTSRV\Laser2');
INSERT INTO DuplicateText VALUES (1, 'Kopie'), (2, 'Duplikat');
INSERT INTO DocType VALUES (1, 'Brief', 2), (2, 'Rechnung', NULL);
INSERT INTO LayoutVariant VALUES
  (1, 1, 'Standard', 2, NULL, NULL, '2024-05-01', x'01'),
  (2, 1, 'Kanzlei', 3, 1, NULL, 'kein Datum', x'02'),
  (3, 2, 'Rechnung', 1, 1, 2, '2024-06-30', x'03');
INSERT INTO ExtendedAttributes VALUES (2, 'Farbe', 'blau');
INSERT INTO ExtendedAttributesDocType VALUES (2, 'Archiv', 'ja');
INSERT INTO DuplicateLayoutAssign VALUES (3, 2);
INSERT INTO DfltLayoutAssign VALUES (2, 1, 1, 2), (1, 2, 3, 1);
