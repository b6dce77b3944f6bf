-- A small DP5 database: sqlite3 example/sample.db < example/sample.sql
CREATE TABLE [DBaseInfo] ([Version] INTEGER PRIMARY KEY, [Name] TEXT);
INSERT INTO [DBaseInfo] VALUES (1, 'DP5 sample');

-- The tables Open loads, parents before children.
CREATE TABLE [Tree] ([Table Name] TEXT PRIMARY KEY);
INSERT INTO [Tree] VALUES ('Materials'), ('Sup Loads'), ('Descriptions');

CREATE TABLE [Materials] ([Label] TEXT PRIMARY KEY, [Density] DOUBLE, [E] DOUBLE);
INSERT INTO [Materials] VALUES ('A106B', 7850, 203000), ('SS304', 8000, 195000);

CREATE TABLE [Sup Loads] ([Label] TEXT PRIMARY KEY, [D] DOUBLE, [Mater] TEXT, [Temp] DOUBLE, [Design] DOUBLE,
    [Data Type] TEXT, [Sup Type] TEXT, [Note] TEXT);
INSERT INTO [Sup Loads] VALUES
    ('S1', 219.1, 'A106B', 150, 12.5, 'Load', 'Anchor', 'Pump outlet'),
    ('S2', 168.3, 'SS304', 60, 4.2, 'Load', 'Guide', NULL),
    ('S3', 219.1, 'A106B', 150, 8.0, 'Displacement', 'Spring', 'Near valve');

CREATE TABLE [Descriptions] ([Table Name] TEXT PRIMARY KEY, [Description] TEXT);
INSERT INTO [Descriptions] VALUES ('Materials', 'Pipe materials'), ('Sup Loads', 'Loads at the supports');

-- Not in Tree: Open loads its schema only.
CREATE TABLE [Sup Types] ([Label] TEXT PRIMARY KEY, [Note] TEXT);
INSERT INTO [Sup Types] VALUES ('Anchor', 'Fixed'), ('Guide', 'Lateral stop'), ('Spring', 'Variable');

CREATE VIEW [Hot Loads] AS SELECT * FROM [Sup Loads] WHERE [Temp] > 100;

CREATE TABLE [MSysRelationships] ([szColumn] TEXT, [szObject] TEXT, [szReferencedColumn] TEXT, [szReferencedObject] TEXT);
INSERT INTO [MSysRelationships] VALUES ('Mater', 'Sup Loads', 'Label', 'Materials');
