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

-- User management and access control (Webbing/UserManagement, Webbing/AccessControl).
CREATE TABLE [WebUser] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[SamName] TEXT,
	[Password] TEXT,
	[DomainName] TEXT,
	[Name] TEXT,
	[EMail] TEXT,
	[CategoryName] TEXT,
	[Role] INTEGER NOT NULL DEFAULT 0,
	[IsShopMaster] INTEGER NOT NULL DEFAULT 0,
	[Active] INTEGER NOT NULL DEFAULT 1,
	[IsActiveDirectoryUser] INTEGER NOT NULL DEFAULT 0,
	[ImportSourceGuid] TEXT
);

CREATE TABLE [WebUserGroup] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[Name] TEXT,
	[Description] TEXT,
	[Active] INTEGER NOT NULL DEFAULT 1
);

CREATE TABLE [WebUserGroupMember] (
	[UserID] INTEGER NOT NULL,
	[GroupID] INTEGER NOT NULL,
	PRIMARY KEY ([UserID], [GroupID])
);

CREATE TABLE [WebUserSetting] (
	[UserID] INTEGER NOT NULL,
	[Name] TEXT NOT NULL,
	[Value] TEXT,
	PRIMARY KEY ([UserID], [Name])
);

CREATE TABLE [PagePermission] (
	[PageID] INTEGER NOT NULL,
	[UserID] INTEGER NOT NULL DEFAULT 0,
	[GroupID] INTEGER NOT NULL DEFAULT 0,
	[Permission] INTEGER NOT NULL DEFAULT 0
);

CREATE INDEX [IX_PagePermission_PageID] ON [PagePermission] ([PageID]);

CREATE TABLE [AssetCategory] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ObjectID] TEXT,
	[ParentID] INTEGER,
	[Type] INTEGER NOT NULL DEFAULT 0,
	[Name] TEXT,
	[UIName] TEXT
);

CREATE TABLE [Asset] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ObjectID] TEXT,
	[Type] INTEGER NOT NULL DEFAULT 0,
	[CategoryID] INTEGER,
	[Name] TEXT,
	[Description] TEXT,
	[FileName] TEXT,
	[OrderPosition] INTEGER NOT NULL DEFAULT 0,
	[NotDeletable] INTEGER NOT NULL DEFAULT 0,
	[Compression] INTEGER NOT NULL DEFAULT 0,
	[TransformationsXml] TEXT,
	[UICategoryName] TEXT
);

-- Attributes of the project (global, PageID 0) and of pages (Webbing/Attributes).
CREATE TABLE [Attribute] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[UniqueID] TEXT,
	[PageID] INTEGER NOT NULL DEFAULT 0,
	[Name] TEXT NOT NULL,
	[Value] TEXT,
	[UIName] TEXT,
	[CategoryName] TEXT,
	[Entail] INTEGER NOT NULL DEFAULT 1,
	[FieldStyle] TEXT
);

CREATE INDEX [IX_Attribute_PageID] ON [Attribute] ([PageID]);

CREATE TABLE [FormAsset] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ObjectID] TEXT,
	[Name] TEXT,
	[EMailAddress] TEXT,
	[EMailSubject] TEXT
);

CREATE TABLE [FormAssetElement] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[FormAssetID] INTEGER,
	[ElementType] INTEGER NOT NULL DEFAULT 0,
	[IsMultiLine] INTEGER NOT NULL DEFAULT 0,
	[Name] TEXT,
	[OrderPosition] INTEGER NOT NULL DEFAULT 0
);

ALTER TABLE [RenderFileOperationJob] ADD [OriginalID] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [RenderFileOperationJob] ADD [UserReadableName] TEXT;
ALTER TABLE [RenderFileOperationJob] ADD [Date] TEXT;

ALTER TABLE [Page] ADD [SeoKeywords] TEXT;
ALTER TABLE [Page] ADD [SitemapFlag] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [Page] ADD [ActiveBegin] TEXT;
ALTER TABLE [Page] ADD [ActiveEnd] TEXT;
ALTER TABLE [Page] ADD [TemplateFile] TEXT;
ALTER TABLE [Page] ADD [TargetTarget] TEXT;
ALTER TABLE [Page] ADD [TargetNoFollow] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [Page] ADD [AlwaysBuild] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [Page] ADD [AreaStyles] TEXT;
ALTER TABLE [Page] ADD [BadUrlAddress] TEXT;
ALTER TABLE [Page] ADD [BadUrlTarget] TEXT;
ALTER TABLE [Page] ADD [BadUrlNoFollow] INTEGER NOT NULL DEFAULT 0;

ALTER TABLE [PageItem] ADD [RssFlag] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [PageItem] ADD [AlwaysBuild] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [PageItem] ADD [InheritedFromArticleID] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [PageItem] ADD [UseInheritanceFromParent] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [PageItem] ADD [UseInheritanceToChildren] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [Page] ADD [OpenGraphTitle] TEXT;
ALTER TABLE [Page] ADD [OpenGraphDescription] TEXT;
ALTER TABLE [Page] ADD [OpenGraphImageOid] TEXT;
ALTER TABLE [Page] ADD [OpenGraphOwnsImage] INTEGER NOT NULL DEFAULT 0;
ALTER TABLE [PageItem] ADD [Excerpt] TEXT;

-- Symlinks (Webbing/PageContent/Symlinks): a container, paragraph, column or article that shows another one of the project.
CREATE TABLE [Symlink] (
	[ID] INTEGER PRIMARY KEY AUTOINCREMENT,
	[ElementType] INTEGER NOT NULL,
	[ElementID] INTEGER NOT NULL,
	[TargetID] INTEGER NOT NULL
);

-- Page tree (Webbing/Pages/WebPage.PageTree.cs): when a page was last stored, the values of its page style, a project folder's template page.
ALTER TABLE [Page] ADD [ModifyDate] TEXT;
ALTER TABLE [Page] ADD [FieldValues] TEXT;
ALTER TABLE [Page] ADD [TemplatePageID] INTEGER NOT NULL DEFAULT 0;

-- Page keywords (Webbing/Pages/WebPageKeywordsHelper.cs): the words a page's content uses most.
ALTER TABLE [Page] ADD [Keywords] TEXT;
