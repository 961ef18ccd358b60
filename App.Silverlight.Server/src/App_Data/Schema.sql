-- The application's database: the framework's tables and the Tracker's.

create table Framework_Sequence (LastId int not null);
insert into Framework_Sequence (LastId) values (10000);

create table Framework_Workspaces (
  WorkspaceId int not null primary key,
  Name nvarchar(100) not null);
insert into Framework_Workspaces (WorkspaceId, Name) values (1, 'Main');
insert into Framework_Workspaces (WorkspaceId, Name) values (2, 'Archive');

create table Framework_Users (
  UserId int not null primary key,
  [Login] nvarchar(150) not null unique,
  FullName nvarchar(150),
  Password nvarchar(50),
  IsDeactivated int not null default 0,
  DefaultWorkspaceId int not null references Framework_Workspaces (WorkspaceId));
insert into Framework_Users (UserId, [Login], FullName, Password, IsDeactivated, DefaultWorkspaceId)
  values (1, 'admin', 'Administrator', 'ISMvKXpXpadDiUoOSoAfww==', 0, 1);

create table Framework_UserRoles (
  RoleId int not null,
  UserId int not null references Framework_Users (UserId),
  primary key (RoleId, UserId));
insert into Framework_UserRoles (RoleId, UserId) values (1, 1);

-- Each user's bookmarks (MarkType 'B') and recent items ('R'): one mark per entity, newest the highest Position.
-- KeyValues holds the primary key's values as XML, such as <k ISSUEID="3" />.
create table Framework_EntityMarks (
  MarkId int not null primary key,
  UserId int not null references Framework_Users (UserId),
  MarkType nvarchar(1) not null,
  EntityUsageId nvarchar(100) not null,
  PrimaryKeyText nvarchar(400) not null,
  KeyValues nvarchar(1000) not null,
  Name nvarchar(400) not null,
  OpenMode nvarchar(20) not null,
  Position int not null);

-- Statuses, severities and importances of issues.
create table Itr_Lookup (
  LOOKUPID int not null primary key,
  LOOKUPTYPE nvarchar(20) not null,
  NAME nvarchar(100) not null);
insert into Itr_Lookup (LOOKUPID, LOOKUPTYPE, NAME) values (1020, 'STATUS', 'New');
insert into Itr_Lookup (LOOKUPID, LOOKUPTYPE, NAME) values (1021, 'STATUS', 'In progress');
insert into Itr_Lookup (LOOKUPID, LOOKUPTYPE, NAME) values (1022, 'STATUS', 'Closed');
insert into Itr_Lookup (LOOKUPID, LOOKUPTYPE, NAME) values (1034, 'IMPORTANCE', 'Normal');
insert into Itr_Lookup (LOOKUPID, LOOKUPTYPE, NAME) values (1035, 'IMPORTANCE', 'High');
insert into Itr_Lookup (LOOKUPID, LOOKUPTYPE, NAME) values (1042, 'SEVERITY', 'Minor');
insert into Itr_Lookup (LOOKUPID, LOOKUPTYPE, NAME) values (1043, 'SEVERITY', 'Major');

create table Itr_Project (
  PROJECTID int not null primary key,
  NAME nvarchar(100) not null);
insert into Itr_Project (PROJECTID, NAME) values (1, 'Tracker');
insert into Itr_Project (PROJECTID, NAME) values (2, 'Website');

create table Itr_Version (
  VERSIONID int not null primary key,
  PROJECTID int not null references Itr_Project (PROJECTID),
  NAME nvarchar(100) not null);
insert into Itr_Version (VERSIONID, PROJECTID, NAME) values (1, 1, '1.0');
insert into Itr_Version (VERSIONID, PROJECTID, NAME) values (2, 1, '2.0');
insert into Itr_Version (VERSIONID, PROJECTID, NAME) values (3, 2, '1.0');

create table Itr_Issue (
  ISSUEID int not null primary key,
  PROJECTID int not null references Itr_Project (PROJECTID),
  VERSIONID int references Itr_Version (VERSIONID),
  NAME nvarchar(200) not null,
  DESCRIPTION nvarchar(4000),
  STATUSID int references Itr_Lookup (LOOKUPID),
  SEVERITYID int references Itr_Lookup (LOOKUPID),
  IMPORTANCEID int references Itr_Lookup (LOOKUPID),
  ATTACHMENT image,
  ATTACHMENTNAME nvarchar(255),
  ATTACHMENTSIZE int);
insert into Itr_Issue (ISSUEID, PROJECTID, VERSIONID, NAME, STATUSID, SEVERITYID, IMPORTANCEID)
  values (1, 1, 1, 'Login page shows no title', 1020, 1042, 1034);
insert into Itr_Issue (ISSUEID, PROJECTID, VERSIONID, NAME, STATUSID, SEVERITYID, IMPORTANCEID)
  values (2, 1, 2, 'Export ignores the filter', 1021, 1043, 1035);
insert into Itr_Issue (ISSUEID, PROJECTID, VERSIONID, NAME, STATUSID, SEVERITYID, IMPORTANCEID)
  values (3, 2, 3, 'Broken link on the start page', 1022, 1042, 1034);
