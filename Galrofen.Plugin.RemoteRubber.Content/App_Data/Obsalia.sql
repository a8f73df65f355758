-- Schema of the content plug-in's database (the file that ObsaliaAccessCon names), for SQLite behind the Access
-- stand-in (stubs/OleDb). Yes/No fields are typed bit so that they come back as Boolean.

-- collection rules (HelpSql.AddGetFile / BindGetFile); ContentPageUrlB holds "True" / "False" as text
CREATE TABLE GetFile (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    Name varchar(50),
    SiteUrl varchar(1000),
    Enconding varchar(50),
    DownFile bit NOT NULL DEFAULT 0,
    GetPages bit NOT NULL DEFAULT 0,
    ListUrl varchar(1000),
    ClearContent varchar(200),
    ListStart varchar(1000),
    ListOver varchar(1000),
    LinkStart varchar(1000),
    LinkOver varchar(1000),
    TitleStart varchar(1000),
    TitleOver varchar(1000),
    ContentStart varchar(1000),
    ContentOver varchar(1000),
    RexgeContent varchar(2000),
    ReplaceContent varchar(2000),
    PagesUrl varchar(1000),
    IntStart int DEFAULT 0,
    IntOver int DEFAULT 0,
    IsReplace bit NOT NULL DEFAULT 0,
    IsRexge bit NOT NULL DEFAULT 0,
    IsContenPage bit NOT NULL DEFAULT 0,
    ContenPageStart int DEFAULT 0,
    ContenPageOver int DEFAULT 0,
    ContenPage varchar(1000),
    ContentPageStartA varchar(1000),
    ContentPageStartB varchar(1000),
    ContentPageUrlA varchar(1000),
    ContentPageUrlB varchar(1000),
    SaveForumID int DEFAULT 0,
    SaveForumName varchar(200),
    GetType int DEFAULT 1,
    IsReverse bit NOT NULL DEFAULT 0,
    IsReturnWhenRepeate bit NOT NULL DEFAULT 0
);

-- collected items (HelpSql.InsertFile); id is given by HelpSql.GetNewId; OrderID 0 one page, 999 first of several
-- pages, else the page number of a child item whose ParentID is the first page's id
CREATE TABLE GetContent (
    id INTEGER PRIMARY KEY,
    Title varchar(255),
    Content text,
    IsPost bit NOT NULL DEFAULT 0,
    GetUrl varchar(255),
    GetDate datetime,
    SaveForumName varchar(255),
    SaveForumID int DEFAULT 0,
    GetObjectName varchar(255),
    ParentID int DEFAULT 0,
    OrderID int DEFAULT 0
);
CREATE INDEX GetContent_ParentID ON GetContent (ParentID);

-- per rule, the first link of its last collection (HelpSql.UpdateGetFileFlag / IsGetFileFlagExist)
CREATE TABLE GetFileFlag (
    ID int NOT NULL PRIMARY KEY,
    GetUrl varchar(255)
);
