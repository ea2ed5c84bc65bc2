-- The project database: the tables and columns the program's SQL and the business layer use.
-- Statements are separated by semicolons; run once when a new project is created.

CREATE TABLE [ProjectSetting] (
	[Name] TEXT NOT NULL PRIMARY KEY,
	[Value] TEXT
);

CREATE TABLE [Page] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ObjectID] TEXT,
	[ParentID] INTEGER,
	[ProjectFolderID] INTEGER,
	[Type] INTEGER NOT NULL DEFAULT 0,
	[Name] TEXT,
	[Title] TEXT,
	[Description] TEXT,
	[Active] INTEGER NOT NULL DEFAULT 1,
	[Visible] INTEGER NOT NULL DEFAULT 1,
	[FileName] TEXT,
	[FileType] TEXT,
	[Folder] TEXT,
	[TargetUrl] TEXT,
	[OrderPosition] INTEGER NOT NULL DEFAULT 0,
	[BuildState] INTEGER NOT NULL DEFAULT 0,
	[PreviewBuildState] INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE [PageItem] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ObjectID] TEXT,
	[PageID] INTEGER,
	[ParagraphID] INTEGER,
	[ParagraphColumnID] INTEGER,
	[ContainerID] INTEGER,
	[AreaName] TEXT,
	[Name] TEXT,
	[Active] INTEGER NOT NULL DEFAULT 1,
	[Index] TEXT,
	[StyleName] TEXT,
	[ItemTemplateName] TEXT,
	[OrderPosition] INTEGER NOT NULL DEFAULT 0,
	[ActiveBegin] TEXT,
	[ActiveEnd] TEXT,
	[CssClass] TEXT,
	[InlineCss] TEXT,
	[FieldValues] TEXT
);

CREATE INDEX [IX_PageItem_PageID] ON [PageItem] ([PageID]);

CREATE TABLE [RenderFileOperationJob] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[Type] INTEGER NOT NULL DEFAULT 0,
	[OriginalType] INTEGER NOT NULL DEFAULT 0,
	[SourcePath] TEXT,
	[DestinationPath] TEXT
);

CREATE TABLE [Container] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PageID] INTEGER,
	[AreaName] TEXT,
	[OrderPosition] INTEGER NOT NULL DEFAULT 0,
	[CssClass] TEXT,
	[InlineCss] TEXT,
	[FieldValues] TEXT
);

CREATE TABLE [Paragraph] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PageID] INTEGER,
	[ContainerID] INTEGER,
	[AreaName] TEXT,
	[OrderPosition] INTEGER NOT NULL DEFAULT 0,
	[CssClass] TEXT,
	[InlineCss] TEXT,
	[FieldValues] TEXT
);

CREATE TABLE [ParagraphColumn] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[PageID] INTEGER,
	[ContainerID] INTEGER,
	[ParagraphID] INTEGER,
	[AreaName] TEXT,
	[OrderPosition] INTEGER NOT NULL DEFAULT 0,
	[CssClass] TEXT,
	[InlineCss] TEXT,
	[FieldValues] TEXT
);
